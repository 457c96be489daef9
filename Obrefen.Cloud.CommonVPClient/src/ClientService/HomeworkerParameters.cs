/*
 * Data contract carrying the path that GetHomeWorkerHealthState passes to the HomeWorker script.
 */
using Obrefen.Cloud.CommonVPClient.Utils;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    [DataContract]
    public class HomeworkerParameters
    {
        [DataMember]
        public string HealthStateFilepath { get; set; }
    }
}
