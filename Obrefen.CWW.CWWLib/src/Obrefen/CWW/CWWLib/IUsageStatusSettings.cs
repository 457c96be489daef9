using System;
using System.ServiceModel;
using System.ServiceModel.Security;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Every property in this contract is exposed over WCF as a separate get and set operation, so
    /// each value costs one round trip and nothing groups several reads or writes into one call.
    /// </summary>
    [ServiceContract(Name = "UsageStatusSettings", Namespace = "http://www.obrefen.com")]
    public interface IUsageStatusSettings
    {
        /// <summary>
        ///   property exposed to fetch and update start time for the consumption of services of an instance in web service.
        /// </summary>
        DateTime StopWatchStartTime
        {
            // On the wire a property getter becomes an operation named get_StopWatchStartTime, so
            // renaming a property renames both of its operations and breaks clients built against
            // the old names.
            [OperationContract]
            get;
            [OperationContract]
            set;
        }
        /// <summary>
        /// property exposed to fetch and update elapsed time for the consumption of services of an instance in web service.
        /// </summary>
        TimeSpan StopWatchElapsedTime
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }
        /// <summary>
        /// property exposed to fetch and update last elapsed time for the consumption of services of an instance in web service.
        /// </summary>
        DateTime downElapsedTime
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }
           

        /// <summary>
        /// property exposed to fetch and update instanceId for the consumption of services of an instance in web service.
        /// </summary>
        string InstanceID
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property to get and set the state of the XDA.
        /// </summary>
        XDAStates XDAState
        {
            // XDAStates is serialized as a data contract enum, so a member added on the service
            // side must also exist on clients or deserializing that value fails.
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property exposed to fetch termination enabled setting for the consumption of services of an instance in web service.
        /// </summary>
        bool IsTerminationEnabled
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property exposed to fetch disablement threshold for the consumption of services of an instance in web service.
        /// </summary>
        int DisablementThreshold
        {
            // DisablementThreshold, TerminationThreshold and InitialThreshold are independent
            // settings here; the contract sets no order between them and no unit, so any ordering
            // rule has to be enforced by the implementation.
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property exposed to fetch termination threshold for the consumption of services of an instance in web service.
        /// </summary>
        int TerminationThreshold
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property exposed to fetch initial threshold for the consumption of services of an instance in web service.
        /// </summary>
        int InitialThreshold
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property exposed to fetch no termination setting for the consumption of services of an instance in web service.
        /// </summary>
        bool IsNoTermination
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property exposed to fetch and update XDA registered setting for the consumption of services of an instance in web service.
        /// </summary>
        bool IsXDARegistered
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property exposed to fetch and update email warning threshold time for the consumption of services of an instance in web service.
        /// </summary>
        int EmailWarningThreshold
        {
            // EmailWarningThreshold and the two notification-sent values are plain ints with no
            // unit stated in the contract; readers and writers must agree on one unit.
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property exposed to fetch and update last notification sent time for the consumption of services of an instance in web service.
        /// </summary>
        int LastNotificationSentTime
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// property exposed to fetch and update last UI notification time for the consumption of services of an instance in web service.
        /// </summary>
        int LastUINotificationSentTime
        {
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// Ping takes and returns nothing, so a call that completes without a fault is the only
        /// signal that the endpoint is reachable.
        /// </summary>
        [OperationContract]
        void Ping();
    }
}
