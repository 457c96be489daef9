/*
 * Declares a WCF service contract with two operations: a bool ping test, and one that returns a
 * ChannelEndpointElement configuration entry.
 */
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace CaldaNex.Process
{
    [ServiceContract]
    public interface IMDTPingTest
    {
        [OperationContract]
        bool TestPing();

        [OperationContract]
        ChannelEndpointElement GetMDTEndPointElement();

    }
}
