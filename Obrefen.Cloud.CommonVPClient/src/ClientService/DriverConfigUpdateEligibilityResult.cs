/*
 * Serializable eligibility answer built by IsEligibleForDriverConfigUpdate through the two factory
 * methods. Only IsEligible is exposed as a data member.
 */
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    [DataContract]
    public class DriverConfigUpdateEligibilityResult
    {
        [DataMember]
        public bool IsEligible { get; set; }

        public static DriverConfigUpdateEligibilityResult CreateEligibleResult()
        {
            return new DriverConfigUpdateEligibilityResult { IsEligible = true };
        }

        public static DriverConfigUpdateEligibilityResult CreateIneligibleResult()
        {
            return new DriverConfigUpdateEligibilityResult { IsEligible = false };
        }
    }
}
