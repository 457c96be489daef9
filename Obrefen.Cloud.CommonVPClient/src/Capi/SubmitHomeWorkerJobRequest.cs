namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class SubmitHomeWorkerJobRequest : BasicRequest
    {
        /// <summary>
        /// JSON body built from the job object by the base request.
        /// </summary>
        public SubmitHomeWorkerJobRequest(HomeWorkerJob homeWorkerJob) : base("POST", "job/homeworker/submit", false, new JsonSerializer())
        {
            this.ContentType = "application/json";
            Content = homeWorkerJob;
        }
    }
}
