/*
 * Lookups over the cached ExternalServiceList: by ID, by exact case-sensitive name, and a check
 * that an ID belongs to an enabled service. Each lookup scans the list and returns the first
 * match, or null when none is found.
 */
using System;
using Obrefen.DeviceManagement.Business;
using Obrefen.DeviceManagement.Data.ExternalServices;

namespace Obrefen.DeviceManagement.ExternalServices
{
    public class ExternalServiceManager
    {
        public static ExternalService GetByExternalServiceID(System.Guid externalServiceID)
        {
            return ExternalServiceList.Instance.All.Find(result => result.ExternalServiceID == externalServiceID);
        }

        public static ExternalService GetByName(string name)
        {
            return ExternalServiceList.Instance.All.Find(result => result.Name == name);
        }

        /// <summary>
        /// Returns false both for an unknown ID and for a service that exists but is disabled.
        /// </summary>
        public static bool IsValidServiceID(System.Guid externalServiceID)
        {
            var retValue = false;
            ExternalService externalService = GetByExternalServiceID(externalServiceID);
            if (externalService != null && externalService.IsEnabled)
            {
                return true;
            }
            return retValue;
        }
    }
}
