using System.Net;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class GetJobsForUserRequest : BasicRequest
    {
        public GetJobsForUserRequest()
            : base("POST", $"job/jobs", false, new JsonSerializer())
        {
        }

        /// <summary>
        /// A POST with no body must still declare a zero length.
        /// </summary>
        protected override void CreateContent(HttpWebRequest request)
        {
            request.Method = Method;
            request.ContentLength = 0;
        }
    }
}
