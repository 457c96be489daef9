using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    //	Class logic for accessing Queue data in the database.
    /// </summary>
    /// <do-not-obfuscate>type</do-not-obfuscate>

    public class QueueDB : BaseDB, IQueueDB
    {
        /// <summary>
        /// Backend-specific implementation chosen once in the constructor. Every public member
        /// below forwards to it unchanged, so behaviour on empty, missing or duplicate input is
        /// whatever that implementation does.
        /// </summary>
        IQueueDB devDB;

        /// <summary>
        /// Initializes a new instance of QueueDB class.
        /// </summary>
        /// <param name="Dsn">connection string. Supported connectionstring is XDA interger security connection or sql connection.</param>
        public QueueDB(string Dsn)
            : base(Dsn)
        {
            // The 'as' cast yields null if the created type does not implement IQueueDB. The
            // constructor does not fail in that case; the first forwarded call throws a
            // NullReferenceException instead. No Access type is passed because only the Sql and
            // SqlCe kinds are handled.
            devDB = this.CreateDatabaseObject(typeof(Sql.QueueDB), typeof(SqlCe.QueueDB), null) as IQueueDB;
        }

        /// <summary>
        /// Add a queue to the queue tables
        /// </summary>
        /// <param name="intServerID">serverid of the queue</param>
        /// <param name="intPrinterID">printerid of the device the queue was found on</param>
        /// <param name="strQueueName">queuename</param>
        /// <param name="strShareName">sharename</param>  
        /// <param name="strLocation">location</param>
        /// <param name="strComment">comment</param> 
        /// <param name="strDriverName">drivername</param> 
        /// <param name="strPortName">portname</param> 
        /// <param name="blAccounting">set to true if the queue is the accounting queue</param> 
        /// <returns></returns>
        public int addQueue(int intServerID, int intPrinterID, string strQueueName, string strShareName, bool boolShared, bool boolPublished, System.Int64 int64StatusID,
            int intStatusStringID, string strLocation, string strComment, string strDriverName, string strPortName, int intPortType, string strNetworkAddress, string strIPAddress,
            string strPortMonitorName, DateTime dtLastComm, DateTime dtLastCommAttempt, bool blAccounting)
        {
            // All nineteen arguments are passed positionally, so their order must match
            // IQueueDB.addQueue exactly. Swapping two values of the same type (for example
            // dtLastComm and dtLastCommAttempt) compiles but stores wrong data.
            return devDB.addQueue(intServerID, intPrinterID, strQueueName, strShareName, boolShared, boolPublished, int64StatusID,
            intStatusStringID, strLocation, strComment, strDriverName, strPortName, intPortType, strNetworkAddress, strIPAddress,
            strPortMonitorName, dtLastComm, dtLastCommAttempt, blAccounting);
        }

        /// <summary>
        /// Delete all locally connected queues.
        /// </summary>
        public void DeleteAllLocallyConnected()
        {
            // Forwarded as is; this wrapper adds no filter or transaction of its own.
            devDB.DeleteAllLocallyConnected();
        }

        /// <summary>
        /// Delete all queues associated with an IP address from the queue tables
        /// </summary>
        /// <returns>true if successfull, otherwise false</returns>
        /// <exception cref="Exception">on failure</exception> 
        public bool deleteQueueByNetworkAddress(string strNetworkAddress)
        {
            // Any exception from the backend reaches the caller unchanged; this wrapper does not
            // turn it into a false result.
            return devDB.deleteQueueByNetworkAddress(strNetworkAddress);
        }

        /// <summary>
        /// Delete a queue entry using the passed in QueueID
        /// </summary>
        /// <returns></returns>
        public bool deleteQueueByQueueID(int intQueueID)
        {
            // The result comes straight from the backend, with no check here that the QueueID
            // exists.
            return devDB.deleteQueueByQueueID(intQueueID);
        }

        /// <summary>
        /// Delete all queue entries from the queue tables
        /// </summary>
        /// <returns></returns>
        public void DeleteAllQueues()
        {
            // Removes every queue row through the backend, with no confirmation or filter at this
            // level.
            devDB.DeleteAllQueues();
        }

        /// <summary>
        /// Returns all queues in the database regardless of ObjectDirectoryID
        /// </summary>
        /// <returns>query results</returns>
        public IDataReader getAll()
        {
            // The caller owns the returned reader and must dispose it to release the underlying
            // connection.
            return devDB.getAll();
        }

        /// <summary>
        /// Returns all queues in the database associated with the specified ObjectDirectoryID
        /// </summary>
        /// <returns>query results</returns>
        public IDataReader getByDirectoryID(int intDirectoryID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getByDirectoryID(intDirectoryID);
        }

        /// <summary>
        /// Returns a all queues in the database that match the specified ObjectDirectoryID and queuename
        /// </summary>
        /// <returns>query results</returns>
        public IDataReader getByDirectoryIDAndQueueName(int intDirectoryID, string strQueueName)
        {
            // The queue name is passed as given; any case or whitespace handling happens in the
            // backend.
            return devDB.getByDirectoryIDAndQueueName(intDirectoryID, strQueueName);
        }

        /// <summary>
        /// Get queue information by IPAddress 
        /// </summary>
        /// <param name="strNetworkAddress">IPAddress</param>
        /// <returns>query results</returns>
        /// <exception cref="Exception">on failure</exception> 
        public IDataReader getByNetworkAddress(string strNetworkAddress)
        {
            // Both this method and the delete above key on the network address, not on the IP
            // address field.
            return devDB.getByNetworkAddress(strNetworkAddress);
        }

        /// <summary>
        /// Gets the queue information by PrinterID.
        /// </summary>
        /// <param name="intPrinterID">Device ID of the Queue</param>
        /// <returns></returns>
        public IDataReader getByPrinterID(int intPrinterID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getByPrinterID(intPrinterID);
        }

        /// <summary>
        /// Get queue information by PrinterID and QueueID
        /// </summary>
        /// <param name="intPrinterID">PrinterID</param>
        /// <param name="intQueueID">QueueID</param>
        /// <returns>query results</returns>
        /// <exception cref="Exception">on failure</exception> 
        public IDataReader getByPrinterIDAndQueueID(int intPrinterID, int intQueueID)
        {
            // Both IDs must match for a row to be returned.
            return devDB.getByPrinterIDAndQueueID(intPrinterID, intQueueID);
        }

        /// <summary>
        /// Gets the queue information by PrinterType
        /// </summary>
        /// <param name="intPrinterType">printerType to find</param>
        /// <returns>query results</returns>
        public IDataReader getByPrinterType(int intPrinterType)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getByPrinterType(intPrinterType);
        }

        /// <summary>
        /// Get queue information by QueueID 
        /// </summary>
        /// <param name="intQueueID">QueueID</param>
        /// <returns>query results</returns>
        public IDataReader getByQueueID(int intQueueID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getByQueueID(intQueueID);
        }

        /// <summary>
        /// Gets all the queue information by QueueID without using the record lock.
        /// </summary>
        /// <param name="intQueueID">QueueID</param>
        /// <returns>query results</returns>
        public IDataReader getByQueueIDNoLock(int intQueueID)
        {
            // Kept separate from getByQueueID so that callers can choose a read without the record
            // lock.
            return devDB.getByQueueIDNoLock(intQueueID);
        }

        /// <summary>
        /// Gets a all queues by ServerId
        /// </summary>
        /// <param name="intServerID">Server ID of the server that has the queues</param>
        /// <returns>query results</returns>
        public IDataReader getByServerID(int intServerID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getByServerID(intServerID);
        }

        /// <summary>
        /// Gets a all queues by ServerId and Queuename
        /// </summary>
        /// <param name="intServerID">Server ID of the server that has the queues</param>
        /// <param name="strQueueName">Queuename to find</param>
        /// <returns>query results</returns>
        public IDataReader getByServerIDAndQueueName(int intServerID, string strQueueName)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getByServerIDAndQueueName(intServerID, strQueueName);
        }

        /// <summary>
        /// Gets the number of queues by Computer name.
        /// </summary>
        /// <param name="strComputerName">Computer Name</param>
        /// <returns>query results</returns>
        public int getCountByComputerName(string strComputerName)
        {
            // The count is an int computed by the backend; this wrapper does no caching.
            return devDB.getCountByComputerName(strComputerName);
        }

        /// <summary>
        /// Gets the number of queues by Computer name. These are are ONLY the published queues.
        /// </summary>
        /// <param name="strComputerName">Computer Name</param>
        /// <returns>query results</returns>
        public int getPublishedCountByComputerName(string strComputerName)
        {
            // Differs from getCountByComputerName only in counting published queues.
            return devDB.getPublishedCountByComputerName(strComputerName);
        }

        /// <summary>
        /// Gets the queues by PrinterId as a DataSet
        /// </summary>
        /// <param name="printerID">PrinterId of the device that has the queues</param>
        /// <returns>query results</returns>
        public DataSet getDataSetByPrinterID(int printerID)
        {
            // Returns a filled DataSet, so there is no open reader for the caller to dispose.
            return devDB.getDataSetByPrinterID(printerID);
        }

        /// <summary>
        /// Gets the device queues by ObjectDirectoryID
        /// </summary>
        /// <param name="intDirectoryID">ObjectDirectoryID</param>
        /// <returns>query results</returns>
        public IDataReader getDeviceQueuesByDirectoryID(int intDirectoryID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getDeviceQueuesByDirectoryID(intDirectoryID);
        }

        /// <summary>
        /// Gets the device queues by ServerId
        /// </summary>
        /// <param name="intServerID">Server ID of the server that has the queues</param>
        /// <returns>query results</returns>
        public IDataReader getDeviceQueuesByServerID(int intServerID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getDeviceQueuesByServerID(intServerID);
        }

        /// <summary>
        /// Gets a distinct queues by PrinterId
        /// </summary>
        /// <param name="intPrinterID">PrinterId of the device that has the queues</param>
        /// <returns>query results</returns>
        public IDataReader getDistinctQueuesByPrinterID(int intPrinterID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getDistinctQueuesByPrinterID(intPrinterID);
        }

        /// <summary>
        /// Gets the filter values of a column for the queues of a server
        /// </summary>
        /// <param name="serverID">Server ID</param>
        /// <param name="column">column to get the values of</param>
        /// <param name="filter">filter</param>
        /// <param name="joinLanguageTableOn">column to join the language table on</param>
        /// <returns>query results</returns>
        public IDataReader GetFilterValues(int serverID, string column, string filter, string joinLanguageTableOn)
        {
            // The column, filter and join column are passed as raw strings to the backend. Callers
            // should take them from a known set rather than from free user input.
            return devDB.GetFilterValues(serverID, column, filter, joinLanguageTableOn);
        }

        /// <summary>
        /// Gets the filter values of a column for the queues of a domain
        /// </summary>
        /// <param name="domainID">Domain ID</param>
        /// <param name="column">column to get the values of</param>
        /// <param name="filter">filter</param>
        /// <param name="joinLanguageTableOn">column to join the language table on</param>
        /// <returns>query results</returns>
        public IDataReader GetFilterValuesDomain(int domainID, string column, string filter, string joinLanguageTableOn)
        {
            // Same contract as GetFilterValues, scoped by domain instead of by server.
            return devDB.GetFilterValuesDomain(domainID, column, filter, joinLanguageTableOn);
        }

        /// <summary>
        /// Gets the managed queues by PrinterId
        /// </summary>
        /// <param name="intPrinterID">PrinterId of the device that has the queues</param>
        /// <returns>query results</returns>
        public IDataReader getManagedByPrinterID(int intPrinterID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getManagedByPrinterID(intPrinterID);
        }

        /// <summary>
        /// Gets all the queues that were not found during a scan.
        /// </summary>
        /// <returns>query results</returns>
        public IDataReader getNoAnswerByDirectoryID(int intDirectoryID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getNoAnswerByDirectoryID(intDirectoryID);
        }

        /// <summary>
        /// Gets all the queues of a server that were not found during a scan.
        /// </summary>
        /// <returns>query results</returns>
        public IDataReader getNoAnswerByServerID(int intServerID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getNoAnswerByServerID(intServerID);
        }

        /// <summary>
        /// Gets the printerid of a queue by queueid
        /// </summary>
        /// <param name="intQueueID">QueueID</param>
        /// <returns>query results</returns>
        public int getPrinterIDIDByQueueID(int intQueueID)
        {
            // The return value for an unknown QueueID is decided by the backend.
            return devDB.getPrinterIDIDByQueueID(intQueueID);
        }

        /// <summary>
        /// Gets queue and computer information by QueueID.
        /// </summary>
        /// <returns>query results</returns>
        public IDataReader getQueueAndComputerInfoByQueueID(int intQueueID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getQueueAndComputerInfoByQueueID(intQueueID);
        }

        /// <summary>
        /// Gets the queue count.
        /// </summary>
        /// <returns>query results</returns>
        public int getQueueCount()
        {
            // Counts all queues, with no directory or server scope.
            return devDB.getQueueCount();
        }

        /// <summary>
        /// Gets the queue ID by IPAddress, queuename and serverid.
        /// </summary>
        /// <returns>query results</returns>
        public int getQueueIDByServerIDAndIPAddressAndQueueName(int intServerID, string strIPAddress, string strQueueName)
        {
            // Matches on the IP address field; the next method matches on the network address
            // field instead.
            return devDB.getQueueIDByServerIDAndIPAddressAndQueueName(intServerID, strIPAddress, strQueueName);
        }

        /// <summary>
        /// Gets the queue ID by network address, serverid and queuename.
        /// </summary>
        /// <returns>query results</returns>
        public int getQueueIDByServerIDAndNetworkAddressAndQueueName(int intServerID, string strNetworkAddress, string strQueueName)
        {
            // The value returned when nothing matches is decided by the backend.
            return devDB.getQueueIDByServerIDAndNetworkAddressAndQueueName(intServerID, strNetworkAddress, strQueueName);
        }

        /// <summary>
        /// Gets the queue ID by serverid and queuename
        /// </summary>
        /// <returns>query results</returns>
        public int getQueueIDByServerIDAndQueueName(int intServerID, string strQueueName)
        {
            // The caller must check the returned ID before using it as a key.
            return devDB.getQueueIDByServerIDAndQueueName(intServerID, strQueueName);
        }

        /// <summary>
        /// Gets the queue ID by serverName or ServerDnsName and queuename
        /// </summary>
        /// <returns>query results</returns>
        public int getQueueIDByServerNameOrServerDnsNameAndQueueName(string strServerNameorDnsName, string strQueueName)
        {
            // The single string is matched against both the server name and the DNS name.
            return devDB.getQueueIDByServerNameOrServerDnsNameAndQueueName(strServerNameorDnsName, strQueueName);
        }

        /// <summary>
        /// Gets the queue ID by serverName or ServerDnsName and sharename.
        /// </summary>
        /// <returns>query results</returns>
        public int getQueueIDByServerNameOrServerDnsNameAndShareName(string strServerNameorDnsName, string strShareName)
        {
            // Same lookup as above, but matching on the share name rather than the queue name.
            return devDB.getQueueIDByServerNameOrServerDnsNameAndShareName(strServerNameorDnsName, strShareName);
        }

        /// <summary>
        /// Gets queue and AD information by QueueID
        /// </summary>
        /// <returns>query results</returns>
        /// <exception cref="Exception">on failure</exception> 
        public IDataReader getQueuesAndADByQueueID(int intQueueID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getQueuesAndADByQueueID(intQueueID);
        }

        /// <summary>
        /// Gets queue and server information by QueueID
        /// </summary>
        /// <returns>query results</returns>
        /// <exception cref="Exception">on failure</exception> 
        public IDataReader getQueuesAndServerByQueueID(int intQueueID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.getQueuesAndServerByQueueID(intQueueID);
        }

        /// <summary>
        /// Gets the queues of a computer ordered and filtered as requested.
        /// </summary>
        /// <returns>query results</returns>
        public IDataReader getQueuesByComputersIDOrderBy(int intComputersID, string strOrderBy, string joinLanguageTableOn, bool bDescending, string strFilter)
        {
            // The order-by, join and filter strings are passed through raw to the backend. Keep
            // them to known column names.
            return devDB.getQueuesByComputersIDOrderBy(intComputersID, strOrderBy, joinLanguageTableOn, bDescending, strFilter);
        }

        /// <summary>
        /// Gets the queues of a domain ordered and filtered as requested.
        /// </summary>
        /// <returns>query results</returns>
        public IDataReader getQueuesByDomainIDOrderBy(int intDomainID, string strOrderBy, string joinLanguageTableOn, bool bDescending, string strFilter)
        {
            // Same string contract as getQueuesByComputersIDOrderBy.
            return devDB.getQueuesByDomainIDOrderBy(intDomainID, strOrderBy, joinLanguageTableOn, bDescending, strFilter);
        }

        /// <summary>
        /// Gets the queues ordered by name and filtered as requested.
        /// </summary>
        /// <returns>query results</returns>
        public IDataReader getQueuesByServerIDAndAccounting(int intServerID, string strDiscardQueueList, bool blAccounting)
        {
            // strDiscardQueueList is passed as a single string; its format is whatever the backend
            // expects.
            return devDB.getQueuesByServerIDAndAccounting(intServerID, strDiscardQueueList, blAccounting);
        }

        /// <summary>
        /// Gets the requested columns of the queues with the given QueueIDs.
        /// </summary>
        /// <param name="queueIDs">QueueIDs</param>
        /// <param name="columns">columns to return</param>
        /// <returns>query results</returns>
        public IDataReader getQueuesByQueueIDs(int[] queueIDs, string columns)
        {
            // The columns string is a raw list of columns, passed through to the backend.
            return devDB.getQueuesByQueueIDs(queueIDs, columns);
        }

        /// <summary>
        /// Gets the server names of the given queues.
        /// </summary>
        /// <param name="queueIDs">QueueIDs</param>
        /// <returns>query results</returns>
        public IDataReader getServerNamesForQueues(string queueIDs)
        {
            // The queue IDs arrive here as one string, not as the int array that
            // getQueuesByQueueIDs takes.
            return devDB.getServerNamesForQueues(queueIDs);
        }

        /// <summary>
        /// Checks to see if this is a queue managed by an Active Directory Device.
        /// This type of queue will not have a device associated with it.
        /// </summary>
        /// <param name="intQueueID">intQueueID</param>
        /// <returns>true/false</returns>
        public bool isActiveDirectoryQueue(int intQueueID)
        {
            // Answered by the backend only; nothing is cached here.
            return devDB.isActiveDirectoryQueue(intQueueID);
        }

        /// <summary>
        /// Checks to see if this is a queue managed by a server.
        /// The server queues are the queues that are always present
        /// and will not contain a DeviceID.
        /// </summary>
        /// <param name="intQueueID">intQueueID</param>
        /// <returns>true/false</returns>
        public bool isServerQueue(int intQueueID)
        {
            // Answered by the backend only; nothing is cached here.
            return devDB.isServerQueue(intQueueID);
        }

        /// <summary>
        /// Maps the networked queues to their printers.
        /// </summary>
        /// <returns>true if successful, otherwise false</returns>
        public bool mapQueuesToPrintersNetworked()
        {
            // Works on all networked queues, with no ID argument.
            return devDB.mapQueuesToPrintersNetworked();
        }

        /// <summary>
        /// Checks to see if the portname exists
        /// </summary>
        /// <param name="strPortName">strPortName</param>
        /// <param name="intServerID">intServerID</param>
        /// <returns>true if it exists, otherwise false</returns>
        public bool portnameExistsByServerID(string strPortName, int intServerID)
        {
            // An existence check only. A later insert can still race against it.
            return devDB.portnameExistsByServerID(strPortName, intServerID);
        }

        /// <summary>
        /// Checks to see if the queue exists
        /// </summary>
        /// <param name="intQueueID">intQueueID</param>
        /// <returns>true if it exists, otherwise false</returns>
        /// <exception cref="Exception">on failure</exception> 
        public bool queueExists(int intQueueID)
        {
            // Backend failures propagate as exceptions rather than returning false.
            return devDB.queueExists(intQueueID);
        }

        /// <summary>
        /// Checks to see if the queue exists
        /// </summary>
        /// <param name="strQueueName">strQueueName</param>
        /// <param name="intServerID">intServerID</param>
        /// <returns>true if it exists, otherwise false</returns>
        public bool queuenameExistsByServerID(string strQueueName, int intServerID)
        {
            // An existence check only. A later insert can still race against it.
            return devDB.queuenameExistsByServerID(strQueueName, intServerID);
        }

        /// <summary>
        /// Checks to see if the sharename exists
        /// </summary>
        /// <param name="strShareName">strShareName</param>
        /// <param name="intServerID">intServerID</param>
        /// <returns>true if it exists, otherwise false</returns>
        public bool sharenameExistsByServerID(string strShareName, int intServerID)
        {
            // An existence check only. A later insert can still race against it.
            return devDB.sharenameExistsByServerID(strShareName, intServerID);
        }

        /// <summary>
        /// Un Publish (remove) queue from Active Directory and mark as unpublished
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <exception cref="Exception">on failure</exception> 
        public bool unpublishQueueByQueueID(int intQueueID)
        {
            // Backend failures propagate as exceptions.
            return devDB.unpublishQueueByQueueID(intQueueID);
        }

        /// <summary>
        /// Update Accounting flag by QueueID
        /// </summary>
        /// <param name="queueID">Queue ID from Queues Tables</param>
        /// <param name="blnAccounting">Value to Set</param>
        /// <returns>true if successful, otherwise false</returns>
        /// <exception cref="Exception">on failure</exception> 
        public bool updateAccountingByQueueID(int queueID, bool blnAccounting)
        {
            // The flag is forwarded as given.
            return devDB.updateAccountingByQueueID(queueID, blnAccounting);
        }

        /// <summary>
        /// Update AddedByJTA flag by queueID.
        /// </summary>
        /// <param name="queueID">queueID</param>
        /// <param name="addedByJTA">value to set</param>
        public void updateAddedByJTA(int queueID, bool addedByJTA)
        {
            // Returns no result, so a missing queue is not reported here.
            devDB.updateAddedByJTA(queueID, addedByJTA);
        }

        /// <summary>
        /// update Driver Name based on QueueID
        /// </summary>
        /// <param name="queueID">The Queue ID</param>
        /// <param name="driver">the Driver name</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updateDriverByQueueID(int queueID, string driver)
        {
            // The driver string is forwarded as given, with no truncation at this level.
            return devDB.updateDriverByQueueID(queueID, driver);
        }

        /// <summary>
        /// update printer id based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue id to update</param>
        /// <param name="intPrinterID">printer id to set</param>
        public void updatePrinterID(int intQueueID, int intPrinterID)
        {
            // Returns no result, so a missing queue is not reported here.
            devDB.updatePrinterID(intQueueID, intPrinterID);
        }

        /// <summary>
        /// update published flag based on QueueID
        /// </summary>
        /// <param name="queueID">Queue id to update</param>
        /// <param name="blnPublished">published flag to set</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updatePublishedByQueueID(int queueID, bool blnPublished)
        {
            // Only the flag changes; unpublishQueueByQueueID is the separate path that removes the
            // queue from the directory.
            return devDB.updatePublishedByQueueID(queueID, blnPublished);
        }

        /// <summary>
        /// update basic queue information based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <param name="strQueueName">QueueName</param>
        /// <param name="strShareName">ShareName</param>
        /// <param name="boolShared">Shared</param>
        /// <param name="boolPublished">Published</param>
        /// <param name="strLocation">Location</param>
        /// <param name="strComment">Comment</param>
        /// <param name="strDriverName">Driver Name</param>
        /// <param name="strPortName">Port Name</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updateQueueInfo(int intQueueID, string strQueueName, string strShareName, bool boolShared, bool boolPublished, string strLocation, string strComment, string strDriverName, string strPortName
            , int intPortType, string strNetworkAddress, string strIPAddress, string strPortMonitorName)
        {
            // The full overload. Argument order must match the interface, and several string
            // arguments sit next to each other, so a swap would still compile.
            return devDB.updateQueueInfo(intQueueID, strQueueName, strShareName, boolShared, boolPublished, strLocation, strComment, strDriverName, strPortName
            , intPortType, strNetworkAddress, strIPAddress, strPortMonitorName);
        }

        /// <summary>
        /// update basic queue information based on QueueID
        /// </summary>
        /// <param name="intQueueID">QueueID</param>
        /// <param name="strQueueName">QueueName</param>
        /// <param name="strShareName">ShareName</param>
        /// <param name="boolShared">Shared</param>
        /// <param name="strLocation">Location</param>
        /// <param name="strComment">Comment</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updateQueueInfo(int intQueueID, string strQueueName, string strShareName, bool boolShared, string strLocation, string strComment)
        {
            // A shorter overload that leaves driver, port and published state to the backend's own
            // statement.
            return devDB.updateQueueInfo(intQueueID, strQueueName, strShareName, boolShared, strLocation, strComment);
        }

        /// <summary>
        /// Update basic Queue information based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <param name="strQueueName">QueueName</param>
        /// <param name="strLocation">Location</param>
        /// <param name="strDriverName">Driver Name</param>
        /// <param name="strPortName">Port Name</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updateQueueInfo(int intQueueID, string strQueueName, string strLocation, string strDriverName, string strPortName)
        {
            // Overload resolution depends on argument count, so adding a parameter can silently
            // bind a call to a different overload.
            return devDB.updateQueueInfo(intQueueID, strQueueName, strLocation, strDriverName, strPortName);
        }

        /// <summary>
        /// Update basic Queue information based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <param name="queueName">QueueName</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updateQueueNameByQueueID(int intQueueID, string queueName)
        {
            // Changes the name only.
            return devDB.updateQueueNameByQueueID(intQueueID, queueName);
        }

        /// <summary>
        /// Update basic Queue information based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <param name="portName">port name</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updatePortNameByQueueID(int intQueueID, string portName)
        {
            // Changes the port name only.
            return devDB.updatePortNameByQueueID(intQueueID, portName);
        }

        /// <summary>
        /// Update basic Queue information based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <param name="ipAddress">IP Address</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updateIpAddressByQueueID(int intQueueID, string ipAddress)
        {
            // Changes the IP address field only, not the network address field.
            return devDB.updateIpAddressByQueueID(intQueueID, ipAddress);
        }

        /// <summary>
        /// Update basic Queue information based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <param name="portType">Port Type</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updatePortTypeByQueueID(int intQueueID, int portType)
        {
            // Changes the port type only.
            return devDB.updatePortTypeByQueueID(intQueueID, portType);
        }

        /// <summary>
        /// Update status information based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <param name="int64StatusID">Status Id from Status table</param>
        /// <param name="intStatusStringID">Status string id</param>
        /// <param name="strQueueName">QueueName</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updateStatusAndQueueNameByQueueID(int intQueueID, System.Int64 int64StatusID, int intStatusStringID, string strQueueName)
        {
            // The status ID is 64-bit while the status string ID is 32-bit.
            return devDB.updateStatusAndQueueNameByQueueID(intQueueID, int64StatusID, intStatusStringID, strQueueName);
        }

        /// <summary>
        /// Update status information based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <param name="int64StatusID">Status Id from Status table</param>
        /// <param name="intStatusStringID">Status string id</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updateStatusByQueueID(int intQueueID, System.Int64 int64StatusID, int intStatusStringID)
        {
            // Same status arguments as above, without the name change.
            return devDB.updateStatusByQueueID(intQueueID, int64StatusID, intStatusStringID);
        }

        /// <summary>
        /// Update status information based on QueueID
        /// </summary>
        /// <param name="intQueueID">Queue ID</param>
        /// <param name="int64StatusID">Status Id from Status table</param>
        /// <param name="intStatusStringID">Status string id</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool updateStatusNoCommByQueueID(int intQueueID, System.Int64 int64StatusID, int intStatusStringID)
        {
            // A separate backend call from updateStatusByQueueID, so the two are not
            // interchangeable.
            return devDB.updateStatusNoCommByQueueID(intQueueID, int64StatusID, intStatusStringID);
        }
    }
}
