/*
 * Local-only submitter: it registers the job with the cloud without the local file name. The
 * constructor moves LocalFileName out of the shared specification and marks it LocalOnly. Submit
 * then calls SendToCloud and puts the name back after that call returns.
 */
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.EventPublisher;
using Obrefen.Cloud.CommonVPClient.Task;

namespace Obrefen.Cloud.CommonVPClient
{
    public class CustomGenericLocal : CustomGeneric
    {
        private readonly string _localFileName;

        public CustomGenericLocal(ConvertedJobSpecification convertedJobSpecification) : base(convertedJobSpecification)
        {
            _localFileName = _convertedJobSpecification.LocalFileName;
            // The specification that SendToCloud builds its request from therefore has no
            // LocalFileName.
            _convertedJobSpecification.LocalFileName = null;
            _convertedJobSpecification.LocalPrintOptimization = LocalPrintOptimizationSetting.LocalOnly;
        }

        public override JobSession Submit(JobSubmitterParameter submitterParameter)
        {
            var response = SendToCloud(submitterParameter);

            _convertedJobSpecification.LocalFileName = _localFileName;
            return response;
        }

        /// <summary>
        /// Local optimization has no upload step, work is done during submission.
        /// </summary>
        /// <param name="submitterParameter"></param>
        public override void UploadDocument(JobSubmitterParameter submitterParameter)
        {
        }

    }
}
