namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Data;

    /// <summary>
    /// Data-access contract for print queues discovered on servers and in directories, each linked
    /// to a printer.
    /// </summary>
    internal interface IQueueDB
    {
        /// <summary>
        /// Returns an int, presumably the new queue's ID; the status ID is a long and the status
        /// string ID is an int.
        /// </summary>
        int addQueue(int intServerID, int intPrinterID, string strQueueName, string strShareName, bool boolShared, bool boolPublished, long int64StatusID, int intStatusStringID, string strLocation, string strComment, string strDriverName, string strPortName, int intPortType, string strNetworkAddress, string strIPAddress, string strPortMonitorName, DateTime dtLastComm, DateTime dtLastCommAttempt, bool blAccounting);
        /// <summary>
        /// DeleteAllLocallyConnected removes only locally connected queues, while DeleteAllQueues
        /// removes every queue.
        /// </summary>
        void DeleteAllLocallyConnected();
        void DeleteAllQueues();

        /// <summary>
        /// Deletes any queues associated with a specified network address.
        /// </summary>
        /// <param name="strNetworkAddress">the network address to delete</param>
        bool deleteQueueByNetworkAddress(string strNetworkAddress);
        bool deleteQueueByQueueID(int intQueueID);
        IDataReader getAll();
        IDataReader getByDirectoryID(int intDirectoryID);
        IDataReader getByDirectoryIDAndQueueName(int intDirectoryID, string strQueueName);
        IDataReader getByNetworkAddress(string strNetworkAddress);
        IDataReader getByPrinterID(int intPrinterID);
        IDataReader getByPrinterIDAndQueueID(int intPrinterID, int intQueueID);
        IDataReader getByPrinterType(int intPrinterType);
        IDataReader getByQueueID(int intQueueID);
        /// <summary>
        /// The NoLock variant is for reads that must not wait on locks held by writers, at the cost
        /// of possibly reading uncommitted rows.
        /// </summary>
        IDataReader getByQueueIDNoLock(int intQueueID);
        IDataReader getByServerID(int intServerID);
        IDataReader getByServerIDAndQueueName(int intServerID, string strQueueName);
        int getCountByComputerName(string strComputerName);
        DataSet getDataSetByPrinterID(int printerID);
        IDataReader getDeviceQueuesByDirectoryID(int intDirectoryID);
        IDataReader getDeviceQueuesByServerID(int intServerID);
        IDataReader getDistinctQueuesByPrinterID(int intPrinterID);
        /// <summary>
        /// The column and filter are passed as strings, so callers must pass only known column
        /// names; joinLanguageTableOn names a column to join language text on.
        /// </summary>
        IDataReader GetFilterValues(int serverID, string column, string filter, string joinLanguageTableOn);
        IDataReader GetFilterValuesDomain(int domainID, string column, string filter, string joinLanguageTableOn);
        IDataReader getManagedByPrinterID(int intPrinterID);
        IDataReader getNoAnswerByDirectoryID(int intDirectoryID);
        IDataReader getNoAnswerByServerID(int intServerID);
        /// <summary>
        /// Returns the printer ID mapped to the queue.
        /// </summary>
        int getPrinterIDIDByQueueID(int intQueueID);
        int getPublishedCountByComputerName(string strComputerName);
        IDataReader getQueueAndComputerInfoByQueueID(int intQueueID);
        int getQueueCount();
        int getQueueIDByServerIDAndIPAddressAndQueueName(int intServerID, string strIPAddress, string strQueueName);
        int getQueueIDByServerIDAndNetworkAddressAndQueueName(int intServerID, string strNetworkAddress, string strQueueName);
        int getQueueIDByServerIDAndQueueName(int intServerID, string strQueueName);
        /// <summary>
        /// Looks up a queue by either the server's name or its DNS name, together with the queue
        /// name.
        /// </summary>
        int getQueueIDByServerNameOrServerDnsNameAndQueueName(string strServerNameorDnsName, string strQueueName);
        int getQueueIDByServerNameOrServerDnsNameAndShareName(string strServerNameorDnsName, string strShareName);
        IDataReader getQueuesAndADByQueueID(int intQueueID);
        IDataReader getQueuesAndServerByQueueID(int intQueueID);
        /// <summary>
        /// Order, direction and filter are given as strings; the callers control what reaches the
        /// query.
        /// </summary>
        IDataReader getQueuesByComputersIDOrderBy(int intComputersID, string strOrderBy, string joinLanguageTableOn, bool bDescending, string strFilter);
        IDataReader getQueuesByDomainIDOrderBy(int intDomainID, string strOrderBy, string joinLanguageTableOn, bool bDescending, string strFilter);
        /// <summary>
        /// The columns string chooses the returned columns for the given queue IDs.
        /// </summary>
        IDataReader getQueuesByQueueIDs(int[] queueIDs, string columns);
        /// <summary>
        /// strDiscardQueueList is a string list of queues to leave out; its format must match what
        /// the implementation expects.
        /// </summary>
        IDataReader getQueuesByServerIDAndAccounting(int intServerID, string strDiscardQueueList, bool blAccounting);
        /// <summary>
        /// The queue IDs are passed as one string here, unlike getQueuesByQueueIDs, which takes an
        /// int array.
        /// </summary>
        IDataReader getServerNamesForQueues(string queueIDs);
        bool isActiveDirectoryQueue(int intQueueID);
        bool isServerQueue(int intQueueID);
        /// <summary>
        /// Maps networked queues to printers in bulk and returns a bool result.
        /// </summary>
        bool mapQueuesToPrintersNetworked();
        bool portnameExistsByServerID(string strPortName, int intServerID);
        bool queueExists(int intQueueID);
        bool queuenameExistsByServerID(string strQueueName, int intServerID);

        /// <summary>
        /// Returns true if the specified share name exists in a server discovery for the specified serverID.
        /// </summary>
        /// <param name="strShareName">a shared queue name</param>
        /// <param name="intServerID">a server's unique database ID</param>
        bool sharenameExistsByServerID(string strShareName, int intServerID);
        bool unpublishQueueByQueueID(int intQueueID);
        bool updateAccountingByQueueID(int queueID, bool blnAccounting);
        void updateAddedByJTA(int queueID, bool addedByJTA);


        /// <summary>
        /// This method will update a queue with a new driver name.
        /// </summary>
        /// <param name="queueID">the queueID to update</param>
        /// <param name="driver">the driver to set on the queue</param>
        /// <returns></returns>
        bool updateDriverByQueueID(int queueID, string driver);
        void updatePrinterID(int intQueueID, int intPrinterID);
        bool updatePublishedByQueueID(int queueID, bool blnPublished);
        /// <summary>
        /// There are three overloads of updateQueueInfo; each writes only the fields it takes, so
        /// pick the one that covers the fields you mean to change.
        /// </summary>
        bool updateQueueInfo(int intQueueID, string strQueueName, string strShareName, bool boolShared, bool boolPublished, string strLocation, string strComment, string strDriverName, string strPortName, int intPortType, string strNetworkAddress, string strIPAddress, string strPortMonitorName);
        bool updateQueueInfo(int intQueueID, string strQueueName, string strShareName, bool boolShared, string strLocation, string strComment);
        bool updateQueueInfo(int intQueueID, string strQueueName, string strLocation, string strDriverName, string strPortName);
        bool updateQueueNameByQueueID(int intQueueID, string queueName);
        bool updatePortNameByQueueID(int intQueueID, string portName);
        bool updateIpAddressByQueueID(int intQueueID, string ipAddress);
        bool updatePortTypeByQueueID(int intQueueID, int portType);
        bool updateStatusAndQueueNameByQueueID(int intQueueID, long int64StatusID, int intStatusStringID, string strQueueName);
        bool updateStatusByQueueID(int intQueueID, long int64StatusID, int intStatusStringID);
        /// <summary>
        /// A status update with a NoComm variant, kept apart from updateStatusByQueueID.
        /// </summary>
        bool updateStatusNoCommByQueueID(int intQueueID, long int64StatusID, int intStatusStringID);
    } // Interface
} // namespace
