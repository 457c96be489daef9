using System;
using System.IO;
using System.Linq;

namespace Obrefen.Cloud.CommonVPClient.Business
{
    /// <summary>
    /// Tells jobs printed through an IPP queue apart: such a job folder carries the job's IPP
    /// attributes in jobattributes.bin, and the queue is one of the IPP devices in the mapping file.
    /// </summary>
    public static class DeviceIPPManager
    {
        public const string JobAttributesFileName = "jobattributes.bin";

        public static bool IsIppQueueJob(string jobDirectoryPath)
        {
            return !string.IsNullOrEmpty(jobDirectoryPath) && File.Exists(Path.Combine(jobDirectoryPath, JobAttributesFileName));
        }

        public static bool IsIPPQueueSubmittedJob(string queueName)
        {
            if (string.IsNullOrEmpty(queueName))
            {
                return false;
            }

            return DeviceMappingManager.GetInstance().GetIPPDeviceDetails()
                .Any(d => string.Equals(d.DeviceName, queueName, StringComparison.OrdinalIgnoreCase)
                       || string.Equals(d.IPPPortName, queueName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
