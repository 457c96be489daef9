using System.IO;
using System.Web.Mvc;

namespace MimeZo.Controllers.Filters
{
    /// <summary>
    /// Deletes the file an export action sends back, once it has been written to the response.
    /// </summary>
    public class DeleteFileAttribute : ActionFilterAttribute
    {
        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
            FilePathResult result = filterContext.Result as FilePathResult;
            if (result != null)
            {
                filterContext.HttpContext.Response.Flush();
                if (File.Exists(result.FileName))
                {
                    File.Delete(result.FileName);
                }
            }
            base.OnResultExecuted(filterContext);
        }
    }
}
