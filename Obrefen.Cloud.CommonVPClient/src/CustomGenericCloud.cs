/*
 * Cloud-only submitter. It marks the shared specification with LocalPrintOptimization None at
 * construction, so SendToCloud posts it as is, and it has no separate upload step. It is the one
 * variant whose IsPassThruUploadThresholdValid returns the flag set by the factory rather than the
 * base class's constant true.
 */
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Task;

namespace Obrefen.Cloud.CommonVPClient
{
    public class CustomGenericCloud : CustomGeneric
    {
        public CustomGenericCloud(ConvertedJobSpecification convertedJobSpecification) : base(convertedJobSpecification)
        {
            _convertedJobSpecification.LocalPrintOptimization = LocalPrintOptimizationSetting.None;
        }

        public override JobSession Submit(JobSubmitterParameter submitterParameter)
        {
            return SendToCloud(submitterParameter);
        }

        /// <summary>
        /// Cloud optimization should not have an upload step, work is done during submission.
        /// </summary>
        /// <param name="submitterParameter"></param>
        public override void UploadDocument(JobSubmitterParameter submitterParameter)
        {
        }

        public override bool IsPassThruUploadThresholdValid()
        {
            return isPassThruUploadThresholdValid;
        }
    }
}
