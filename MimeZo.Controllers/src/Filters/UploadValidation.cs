using System.Linq;
using System.Web.Mvc;

namespace MimeZo.Controllers.Filters
{
    /// <summary>
    /// Answers an upload that failed its checks the way the upload actions answer their own errors:
    /// the first message of each field, keyed by field name.
    /// </summary>
    internal static class UploadValidation
    {
        public static void RejectIfInvalid(ActionExecutingContext filterContext)
        {
            ModelStateDictionary modelState = filterContext.Controller.ViewData.ModelState;
            if (modelState.IsValid)
            {
                return;
            }
            var errors = modelState.Where(modelStateItem => modelStateItem.Value.Errors.Count > 0)
                             .Select(modelStateItem => new { key = modelStateItem.Key, message = modelStateItem.Value.Errors[0].ErrorMessage });
            filterContext.Result = new JsonResult { Data = new { Errors = errors } };
        }
    }
}
