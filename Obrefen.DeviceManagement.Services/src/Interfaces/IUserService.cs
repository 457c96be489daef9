using System.ServiceModel;
using Obrefen.DeviceManagement.Entities.Users;
using Obrefen.DeviceManagement.Services.ErrorHandling;
using System.Collections.Generic;
using System;

namespace Obrefen.DeviceManagement.Services.Interfaces
{
    using User = Obrefen.DeviceManagement.Entities.Users.User;
    /// <summary>
    /// WCF contract for user lookup and updates; failures reach clients as a CustomFaultException
    /// fault.
    /// </summary>
    [ServiceContract]
    public interface IUserService
    {
        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        User GetUserByUserID(System.Guid userid);

        /// <summary>
        /// Takes a list of ids, so many users can be fetched in one call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        List<User> GetUsersByUserIDs(List<Guid> userids);

        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        User GetUserByEmail(string email);

        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        User GetUserByNetworkUserName(string networkUserName);

        /// <summary>
        /// Looks a user up by the PIN used for mobile printing.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        User GetUserByMobilePrintPIN(string mobilePrintPin);

        /// <summary>
        /// Adds or updates in one call; callers should use the returned user rather than the one
        /// they sent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        User AddUpdateUser(User user);

        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        List<Guid> GetAllUserIds();

        /// <summary>
        /// Returns only the ids of users set up for mobile printing, not full user records.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        List<Guid> GetAllMobilePrintUserIds();
    }
}
